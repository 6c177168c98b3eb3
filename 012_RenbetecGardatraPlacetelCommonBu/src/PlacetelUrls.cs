namespace Renbetec.GardatraPlacetel.Common.BusinessLogic
{
    public static class PlacetelUrls
    {
        public const string RenbetecPlacetelBaseUrl = "placetel2.phonebridge.example";

        /// <summary>
        /// Environment variable with the service's base address, e.g. "http://127.0.0.1:4244/";
        /// unset, the service is the host above on port 4244.
        /// </summary>
        public const string ServiceUrlSetting = "PLACETEL_GATEWAY_URL";

        /// <summary>
        /// All service addresses share this host and port, so changing either moves every
        /// endpoint at once.
        /// </summary>
        private static readonly string _renbetecPlacetelService = GetServiceUrl();

        private static string GetServiceUrl()
        {
            string url = System.Environment.GetEnvironmentVariable(ServiceUrlSetting);
            return string.IsNullOrWhiteSpace(url) ? "https://" + RenbetecPlacetelBaseUrl + ":4244/" : url.TrimEnd('/') + "/";
        }

        public static readonly string RenbetecPlacetelResetPhoneBookUrl   = _renbetecPlacetelService + "api/ResetPhoneBook";
        public static readonly string RenbetecPlacetelUploadPhoneBookUrl = _renbetecPlacetelService + "api/UploadPhoneBook";
        public static readonly string RenbetecPlacetelUploadUrl         = _renbetecPlacetelService + "api/phonebook";
        public static readonly string RenbetecPlacetelGetCallHistoryForMandantUrl  = _renbetecPlacetelService + "api/CallHistoryForMandant";
        public static readonly string RenbetecPlacetelGetCallHistoryForVoipTargetUrl  = _renbetecPlacetelService + "api/calls";
        /// <summary>
        /// The call id is appended unescaped as the last path segment, giving e.g.
        /// ".../api/calls/abc123"; ids containing slashes or query characters would change the
        /// path.
        /// </summary>
        public static string RenbetecPlacetelGetCallForPlacetelCallId(string placetelCallId) => _renbetecPlacetelService + "api/calls/" + placetelCallId;
        public static readonly string RenbetecPlacetelDialUrl           = _renbetecPlacetelService + "api/outgoing";
        public static readonly string RenbetecPlacetelCheckUrl          = _renbetecPlacetelService + "api/check";
        public static readonly string RenbetecPlacetelGetSipUsersUrl    = _renbetecPlacetelService + "api/voiptargets";
        public static readonly string RenbetecPlacetelListenNumbersUrl  = _renbetecPlacetelService + "api/ListenNumbers";
        /// <summary>
        /// Login entry sits outside the "api/" path, unlike every other address here.
        /// </summary>
        public static readonly string RenbetecPlacetelOAuthLoginUrl     = _renbetecPlacetelService + "placetelentry/login";

        /// <summary>
        /// Notifications come from the service's host on their own port, one above the service
        /// port (4245 for 4244).
        /// </summary>
        public static readonly string NotificationListenerHost = new System.Uri(_renbetecPlacetelService).Host;
        public static readonly int NotificationListenerPort = new System.Uri(_renbetecPlacetelService).Port + 1;
    }
}
