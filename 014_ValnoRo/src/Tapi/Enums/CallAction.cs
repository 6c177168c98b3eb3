namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Ausgelöste Aktionen zu Anrufen.
    /// </summary>
    public enum CallAction
    {
        /// <summary>
        /// Unbekannt
        /// </summary>
        None = 0,

        /// <summary>
        /// Anruf entgegennehmen.
        /// </summary>
        GetCall = 1,

        /// <summary>
        /// Anruf wurde verbunden und wird entgegengenommen.
        /// </summary>
        CallConnected = 2,

        /// <summary>
        /// Neuer Anruf soll aufgebaut werden.
        /// </summary>
        Call = 3,

        /// <summary>
        /// Anruf wird beendet.
        /// </summary>
        EndCall = 4,

        /// <summary>
        /// Zielwahl bei schnurlosem Telefon
        /// </summary>
        Transfer = 5,

        /// <summary>
        /// Absatz halten bzw. beenden.
        /// </summary>
        HoldUnhold = 6,

        /// <summary>
        /// Gesprch trennen.
        /// </summary>
        Drop = 7,
    
        /// <summary>
        /// Gesprchsstatus hat sich gendert.
        /// </summary>
        ChangeStatus = 8,

        /// <summary>
        /// Pickup is appended after ChangeStatus; the numeric values may be stored or transmitted,
        /// so keep existing numbers unchanged.
        /// </summary>
        Pickup = 9,
    }
}
