namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Dies gibt den Menupunkt an, der aktiviert bzw. deaktiviert werden soll.
    /// </summary>
    public enum MenuAction
    {
        /// <summary>
        /// The numeric values identify menu commands; new entries are appended at the end and
        /// existing numbers are never reused.
        /// </summary>
        None = 0,
        /// <summary>
        /// Das "Nachschauen" wird eingeschaltet.
        /// </summary>
        Show = 1,

        /// <summary>
        /// Liste der Anrufe wird angezeigt fr das "Nachschauen".
        /// </summary>
        ShowCall = 2,

        /// <summary>
        /// Suchmaske beim "Nachschauen" wird angezeigt.
        /// </summary>
        ShowSearch = 3,

        /// <summary>
        /// Liste der offenen Anrufe wird angezeigt.
        /// </summary>
        ShowUnhandeldCalls = 4,

        /// <summary>
        /// Letzten Anrufe werden in einer Liste angezeigt.
        /// </summary>
        ShowRedialings = 5,

        /// <summary>
        /// Switch (Zielwahl bei schnurlosem Telefon) - Entspricht dem dreimal hintereinander Drcken von F3.
        /// </summary>
        Transfer = 6,

        /// <summary>
        /// Das "Nachschauen" wird ausgeschaltet.
        /// </summary>
        Hide = 7,

        /// <summary>
        /// Einstellungs Dialog.
        /// </summary>
        Settings = 8,

        /// <summary>
        /// ber Gardatra - TAPI.
        /// </summary>
        Info = 9,

        /// <summary>
        /// Logging-Daten in eine txt-Datei schreiben.
        /// </summary>
        Writelog = 10,

        /// <summary>
        /// Anruf wird getrennt.
        /// </summary>
        Hangup = 11,

        /// <summary>
        /// Entweder "Nachschauen" oder Liste der offenen Ansichten wird angezeigt.
        /// </summary>
        ViewaddresSearch = 12,

        /// <summary>
        /// Anruf wird an diesem Telefon entgegengenommen.
        /// </summary>
        Pickup = 13,

        /// <summary>
        /// Erfasst einen neuen Kontakt.
        /// </summary>
        NewContact = 14,

        /// <summary>
        /// Erfasst einen neue Adresse.
        /// </summary>
        NewAddress = 15,

        /// <summary>
        /// Whlt die aktive Rufnummer im "Nachschauen" an.
        /// </summary>
        MakeCall = 16,

        /// <summary>
        /// Lscht den oben angezeigten Eintrag in der aktiven Liste.
        /// </summary>
        Delete = 17,

        /// <summary>
        /// Lscht alle Eintrge in der aktiven Liste.
        /// </summary>
        DeleteAll = 18,

        /// <summary>
        /// Anwendung wird geschlossen.
        /// </summary>
        Quit = 19,

        /// <summary>
        /// Zeigt stndig den Info Dialog.
        /// </summary>
        Demo = 20,

        /// <summary>
        /// The entries from here on carry no description; numbering continues without gaps up to
        /// 46.
        /// </summary>
        Copy = 21,
        Hold = 22,
        WndTopLeft = 23,
        WndTopRight = 24,
        WndBottomLeft = 25,
        WndBottomRight = 26,
        WndRelease = 27,
        WndEffekt = 28,
        ShowPhones = 29,
        PrintPhones = 30,
        PrintPreviewPhones = 31,
        PrintUnhandledCalls = 32,
        PrintPreviewUnhandledCalls = 33,
        PrintRedialings = 34,
        PrintPreviewRedialings = 35,
        WndShowOutgoings = 36,
        WndShowIncomings = 37,
        AddFavorite = 38,
        ShowFavorite = 39,
        PrintPreviewFavorites = 40,
        PrintFavorites = 41,
        FavoriteAddPhone = 42,
        StopAllCallQueue = 43,
        StartAllCallQueue = 44,
        StopOrStartCallQueue = 45,
        ShowCallQueue = 46,
    }
}
