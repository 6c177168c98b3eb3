namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Die Art des Eintrages in der einzelnen Tel.-Info-Liste.
    /// </summary>
    public enum PhoneInfoType
    {
        /// <summary>
        /// unbekannte Art
        /// </summary>
        None = 0,

        /// <summary>
        /// Nicht angenommene Anrufe.
        /// </summary>
        Unhandledcall = 1,

        /// <summary>
        /// Wahlwiederholung.
        /// </summary>
        Redialing = 2,

        /// <summary>
        /// Eingehender Anruf.
        /// </summary>
        Incomming = 3,

        /// <summary>
        /// ausgehender Anruf.
        /// </summary>
        Outgoing = 4,

        /// <summary>
        /// Favoriten.
        /// </summary>
        Favorite = 5,

        /// <summary>
        /// Vorgemerkte Anrufe.
        /// </summary>
        CallQueue = 6,
    }
}
