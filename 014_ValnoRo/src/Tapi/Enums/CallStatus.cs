namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Dies ist der Gesprchsstatus.
    /// </summary>
    public enum CallStatus
    {
        /// <summary>
        /// Switch (Zielwahl bei schnurlosem Telefon) - aktueller Gesprch.
        /// </summary>
        None = 0,

        /// <summary>
        /// Der Anruf ist verbunden.
        /// </summary>
        Connected = 1,

        /// <summary>
        /// Der Anruf wurde gehalten.
        /// </summary>
        Hold = 2,
    
        /// <summary>
        /// Die Nummer wird gewhlt bzw. der Anruf getttigt.
        /// </summary>
        Dailing = 3,

        /// <summary>
        /// Es wird versucht einen Anruf entgegenzunehmen.
        /// </summary>
        Offering = 4,

        /// <summary>
        /// Ein Anruf wird weitergeleitet.
        /// </summary>
        Transfer = 5,

        /// <summary>
        /// Es gibt kein Besetztzeichen.
        /// </summary>
        Busy = 6,
    }
}
