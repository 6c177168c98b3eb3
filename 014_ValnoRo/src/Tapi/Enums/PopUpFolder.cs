namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Die zu zeigenden Tabs.
    /// </summary>
    public enum PopUpFolder
    {
        /// <summary>
        /// Unbekannt.
        /// </summary>
        None = 0,

        /// <summary>
        /// Zeigt den Tab Anrufe.
        /// </summary>
        Call = 1,

        /// <summary>
        /// Zeigt den Tab nicht angenommene Anrufe.
        /// </summary>
        UnhandeldCalls = 2,

        /// <summary>
        /// Zeigt den Tab Wahlwiederholung.
        /// </summary>
        Redialings = 3,

        /// <summary>
        /// Zeigt den Tab Nachschauen.
        /// </summary>
        Search = 4,

        /// <summary>
        /// Zeigt den Tab Telefonnummern.
        /// </summary>
        Phones = 5,

        /// <summary>
        /// Zeigt den Tab Favoriten.
        /// </summary>
        Favorite = 6,

        /// <summary>
        /// Appended after Favorite, with number 7.
        /// </summary>
        CallQueue = 7,
    }
}
