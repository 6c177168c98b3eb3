namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Die Art der Nummer. 
    /// </summary>
    public enum PhoneType
    {
        /// <summary>
        /// Unbekannt
        /// </summary>
        None = 0,

        /// <summary>
        /// Auslandssonderziffer
        /// </summary>
        ForeignCall = 1,

        /// <summary>
        /// Fernvermittlungsziffer
        /// </summary>
        DistantCall = 2,

        /// <summary>
        /// Ortsnetz-Zielrufnummer
        /// </summary>
        LocalCall = 3,

        /// <summary>
        /// Nebenstelle mit Basisziffer
        /// </summary>
        SubCall = 4,

        /// <summary>
        /// Basisziffer (Hauptnummer)
        /// </summary>
        MainCall = 5,
    }
}
