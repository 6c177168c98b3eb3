namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Actions passed to the pop-up window; the numeric values must stay stable.
    /// </summary>
    public enum PopUpAction
    {
        /// <summary>
        /// Unbekannt.
        /// </summary>
        None = 0,

        /// <summary>
        /// Anzeigen.
        /// </summary>
        Show = 1,

        /// <summary>
        /// Anruf annehmen. (der Anrufer wird gefunden)
        /// </summary>
        ShowCall = 2,

        /// <summary>
        /// Wahlwiederholung.
        /// </summary>
        ShowRedialings = 3,

        /// <summary>
        /// Nicht angenommene Anrufe anzeigen.
        /// </summary>
        ShowUnhandeldCalls = 4,

        /// <summary>
        /// Nachschauen.
        /// </summary>
        ShowSearch = 5,

        /// <summary>
        /// Verstecken.
        /// </summary>
        Hide = 6,

        /// <summary>
        /// Nach einer Rufnummer suchen (der Anrufer wird gefunden)
        /// und als letzten Telefoneintrag in die Wahlwiederholungsliste schreiben.
        /// </summary>
        Search = 7,

        /// <summary>
        /// Telefongesprch weiterleiten.
        /// </summary>
        Transfer = 8,

        /// <summary>
        /// TAPI zu beenden.
        /// </summary>
        Quit = 9,

        /// <summary>
        /// Liste der Telefonnummern.
        /// </summary>
        WndRefresh = 10,

        /// <summary>
        /// Update der Anrufe.
        /// </summary>
        UpdateCalls = 11,

        /// <summary>
        /// Entries appended later; numbering continues without gaps.
        /// </summary>
        ShowPhones = 12,
        ShowFavorite = 13,
        AddFavorite = 14,
        ShowCallQueue = 15,
    }
}
