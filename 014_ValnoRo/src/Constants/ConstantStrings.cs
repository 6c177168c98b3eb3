/*
 * Key strings for settings and format types. The const values are fixed at compile time. The
 * static fields that append the current user's short name are computed once, when the class is
 * first initialized, so for short name "ABC" the first key becomes "ContactTypeAllowShort_ABC". A
 * later change of user does not update these keys.
 */
namespace ValnoRo.Constants
{
    public static class ConstantStrings
    {
        public const string PERSONAL_DATA_ACTIVE = "PERSONAL_DATA_ACTIVE";
        public const string PERSONAL_DATA_DELETEPLAN_ACTIVE = "PERSONAL_DATA_DELETEPLAN_ACTIVE";
        public const string PERSONAL_DATA_BLACKLIST_ACTIVE = "PERSONAL_DATA_BLACKLIST_ACTIVE";
        public const string FORMAT_TYPE_NUMERIC = "NUMERIC";
        public const string FORMAT_TYPE_NUMBER = "NUMBER";
        public const string FORMAT_TYPE_DATETIME = "DATETIME";
        public const string FORMAT_TYPE_DATE = "DATE";
        public const string FORMAT_TYPE_STRING = "STRING";
        public const string FORMAT_TYPE_NONE = "NONE";
        public const string CONTACT_ART_ALLOW_SHORT_ALL = "ContactTypeAllowShortAll";
        public const string AI_SERVICE_SETTINGS = "AiService_Settings";
        public const string AI_SERVICE_LAST_FETCHED = "AiService_LastFetched";
        public const string AI_SERVICE_SYNC_SUCCESS_DATE = "AiService_InitSyncDate";
        public const string HIERARCHY_ACTIVE = "Hierarchy";
        /// <summary>
        /// Suffix that begins with a space and a dash, meant to be appended to an existing name.
        /// </summary>
        public const string MS365_MAIL_ACCOUNT_SUFFIX = " - Microsoft 365";

        /// <summary>
        /// Static fields are initialized in textual order on first access to any of them. Const
        /// fields are inlined, so using them never triggers this. If GardatraStatusInfo is null at
        /// that moment, the type initializer throws and the class cannot be used afterwards.
        /// </summary>
        public static string CONTACT_ART_ALLOW_SHORT_USER = "ContactTypeAllowShort_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string COMMUNICATION_SETINGS_PIN_MESSAGE_NOTIFICATION = "CommunicationSettingsPinMessageNotification_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string CONTACT_REMOVE_NOTES_FILTER_F4 = "RemoveContactFilterOnF4Search_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string CONTACT_REMOVE_NOTES_FILTER_RECORD_CHANGE = "RemoveContactFilterOnRecordChanged_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string SYSTEM_SETTINGS = "System:Settings";
        public static string DISABLE_OUTLOOK_SECURITY_USER = "DisableOutlookSecurityUser_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string DISABLE_OUTLOOK_SECURITY_SYSTEM = "DisableOutlookSecuritySystem";
        public static string RUN_HTTP_CLIENT = "RunHttpClient";
        public static string HTTP_CLIENT_DYNAMICPORT = "HttpClientDynamicPort";
        public static string HTTP_CLIENT_SETTINGSNODE = "LocalApi/";
        public static string COBRAONE_SETTINGSNODE = "GardatraOne";
        public static string COBRAONE_BASEADDRESS = "BaseAddress";
        public static string EMOJIS_COLORED_GRID = "EmojisColored_Grid_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string EMOJIS_COLORED_TEXT = "EmojisColored_Text_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        public static string EMOJIS_COLORED_NOTES = "EmojisColored_Notes_" + GardatraMain.GardatraStatusInfo.CurrentUserShortName;
    }
}
